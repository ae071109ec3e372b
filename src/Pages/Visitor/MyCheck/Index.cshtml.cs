/*
 * Backs the my-check list page by setting up only its filter form. OnGetAsync creates a filter
 * preset to records not yet checked and leaves the dates, card number and name empty.
 */
using Zalvotia.Ics.Visitor.Enums;
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.Visitor.Records;
using Microsoft.AspNetCore.Mvc;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.Visitor.Web.Pages.Visitor.MyCheck
{
    public class IndexModel : VisitorPageModel
    {
        /// <summary>
        /// Not a bound property, so it holds only the defaults set in OnGetAsync when the page
        /// renders.
        /// </summary>
        public VisitorRecordFilterInput Filter { get; set; }

        public IndexModel()
        {
          
        }

        public virtual async Task OnGetAsync()
        {
            Filter = new VisitorRecordFilterInput()
            {
                CheckState = VisitorRecordCheckState.NotChecked
            };
        }

        #region FilterInput

        public class VisitorRecordFilterInput
        {
            [DataType(DataType.Date)]
            [Display(Name = "VisitorRecordStartTime")]
            public DateTime? StartTime { get; set; }

            [DataType(DataType.Date)]
            [Display(Name = "VisitorRecordEndTime")]
            public DateTime? EndTime { get; set; }

            [Display(Name = "VisitorRecordCardNumber")]
            public string CardNumber { get; set; }

            [Display(Name = "VisitorRecordName")]
            public string Name { get; set; }

            /// <summary>
            /// Nullable, so the filter can also hold no check state at all.
            /// </summary>
            [Display(Name = "VisitorRecordCheckState")]
            public VisitorRecordCheckState? CheckState { get; set; }

        }

        #endregion

    }
}
