namespace SelvoLio
{
    /// <summary>
    /// Unknown (-1) means the draw was not evaluated, which is different from NoFlushDraw (0),
    /// meaning it was evaluated and there is none.
    /// </summary>
    public enum FlushDrawType
    {
        Unknown = -1,
        NoFlushDraw = 0,
        /// <summary>
        /// The codes 1 to 10 are fixed identifiers, so reordering members would change what stored
        /// or compared values mean.
        /// </summary>
        TwoCardNutFlushDraw = 1, // 2,1 -  Ah4h -  Ts9s7sAh    
        TwoCardHighFlushDraw = 2, // 3,1 -  Ah4h -  Ts9s7s3s    Ah4h - TdTs9hTcAd KhJh - 2h5h9dTsAsKcTc 
        TwoCardLowFlushDraw = 3, // 3,2 -  5s5c -  As7s2sKs  5h5c - 6d8s4dAhTsTcKc 
        OneCardNutFlushDraw = 4, // 2,-1 - Ad6d -  9d7dThJc     Ac Kh 2d 3s Td 7c Ad
        OneCardHighFlushDraw = 5, // 3,-1 - Jc2c -  7c5d3c9s   7s 8s As Qs 7d 3h 8c BB
        OneCardLowFlushDraw = 6, // 3,-2 - 8s6s -  Tc4sQd9c   5h 5s Ah 8h 7h Ad Ts BB
        TwoCardBackdoorNutFlushDraw = 7, // 2,0 - Jd9d - Jc3c9hTh 
        TwoCardBackdoorFlushDraw = 8, // 3,0 - Kd5d - 6sAdKcTh 
        OneCardBackDoorNutFlushDraw = 9, // 2,-2 - KcTc - QcAc4hqs
        OneCardBackDoorFlushDraw = 10, // 3,-3 - 7c4c - Ad8c7h  KhQhTs8cQs
        FlushDraw = 11, OpenEnded = 12, FD_FD = 13, FD_FD_BDFD = 14, FD_FD_NBDFD = 15
    }
}
