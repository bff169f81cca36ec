/*
 * Plain data holder pairing a chip count with a chip color.
 */
using System.Windows;
using System.Windows.Controls;

namespace LeakBuster.Models.Replayer
{
    public class ChipModel
    {
        public int Count { get; set; }
        public EnumChipColor ChipColor { get; set; }
    }
}
