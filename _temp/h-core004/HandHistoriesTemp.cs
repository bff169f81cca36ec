// TEMPORARY (h-core004): stands in for the HandHistories object model until h-hh lands it; delete then.
namespace HandHistories.Objects.Hand
{
    public class HandHistory { }
}
