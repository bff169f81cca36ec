/*
 * Holds one bindable statistic row: its value, range, score, position, advice and an optional link
 * button. The button's text depends on whether the link is a video link. The computed properties
 * StatText, ViewButtonText and IsVideoLink raise no change notifications of their own.
 */
using LeakBuster.Common.Resources;
using LeakBuster.Common.Extensions;
using LeakBuster.Models;
using Prism.Mvvm;

namespace StatReports
{
    class StatDetail : BindableBase
    {
        Stat _stat;
        /// <summary>
        /// This setter raises no change notification, so StatText and ViewButtonText do not refresh
        /// through bindings when Stat is set.
        /// </summary>
        public Stat Stat { get => _stat; set => _stat = value; }
        public string StatText => CommonResourceManager.Instance.GetEnumResource(Stat);

        double _statValue;
        public double StatValue { get => _statValue; set => this.SetProperty(ref _statValue, value); }

        double _rangeLow;
        public double RangeLow { get => _rangeLow; set => this.SetProperty(ref _rangeLow, value); }
        double _rangeHigh;
        public double RangeHigh { get => _rangeHigh; set => this.SetProperty(ref _rangeHigh, value); }

        double _score;
        public double Score { get => _score; set => this.SetProperty(ref _score, value); }
        Position _position;
        public Position Position { get => _position; set => this.SetProperty(ref _position, value); }


        string _advice;
        public string Advice { get => _advice; set => this.SetProperty(ref _advice, value); }
        /// <summary>
        /// A video link gives the formatted label with the localized stat name; any other link
        /// gives AdviceLinkTitle.
        /// </summary>
        public string ViewButtonText => IsVideoLink ? string.Format(CommonResourceManager.Instance.GetResourceString("VideoStatExplainButton"), CommonResourceManager.Instance.GetEnumResource(Stat)) : AdviceLinkTitle;
        bool _isViewButtonVisible;
        public bool IsViewButtonVisible { get => _isViewButtonVisible; set => this.SetProperty(ref _isViewButtonVisible, value); }
        string _viewButtonLink;
        public string ViewButtonLink { get => _viewButtonLink; set => this.SetProperty(ref _viewButtonLink, value); }
        string _adviceLinkTitle;
        public string AdviceLinkTitle { get => _adviceLinkTitle; set => this.SetProperty(ref _adviceLinkTitle, value); }
        /// <summary>
        /// A null or empty link counts as not a video link, and the extension is then never called.
        /// </summary>
        public bool IsVideoLink => !string.IsNullOrEmpty(ViewButtonLink) && ViewButtonLink.IsVideoLink();

    }
}
