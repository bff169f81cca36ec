/*
 * Contract for a player report model offering refresh, reset, recalculate and clear operations,
 * the repository type and names, and its date and stake filters. Results come as leaks, stat leaks
 * overall or per position, sample size, winrate and a summary. CountLeaks counts the leaks that
 * match a caller's predicate.
 */
using System;
using System.Collections.Generic;
using FilterContracts;
using LeakBuster.Models;
using SelvoLio;
using StakeContracts;

namespace PlayerReports
{
    internal interface IReportModel
    {
        void Refresh();

        void Reset();

        void Recalculate();

        void Clear();

        SelvoLioType GetRepositoryType();

        string GetName();
        string GetPlayerName();

        IDateHandFilter GetHandFilter();

        IStakeHandFilter GetStakeFilter();

        List<Leak> Leaks { get; }

        List<StatLeak> GetStatLeaks();

        List<StatLeak> GetStatLeaks(Position position);

        int CountLeaks(Func<Leak, bool> predicate);

        int SampleSize { get; }

        double Winrate { get; }

        string GetSummary();
    }
}
