/*
 * Serves the review side from the singleton record store it shares with the record service.
 * GetAsync returns the stored instance, and UpdateAsync changes that instance in place, so later
 * reads see the decision without a save. Both index the dictionary directly, so an unknown id
 * throws KeyNotFoundException. Every method finishes synchronously and wraps its result in a
 * completed task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Timing;
using Zalvotia.Ics.Visitor.Records.Dtos;
using Zalvotia.Ics.Visitor.Web.Pages.Visitor.MyCheck;

namespace Zalvotia.Ics.Visitor.Records;

public class VisitorMyCheckAppService : IVisitorMyCheckAppService, ITransientDependency
{
    private readonly VisitorRecordStore _store;
    private readonly IClock _clock;

    public VisitorMyCheckAppService(VisitorRecordStore store, IClock clock)
    {
        _store = store;
        _clock = clock;
    }

    public Task<VisitorRecordDto> GetAsync(Guid id)
    {
        return Task.FromResult(_store.Records[id]);
    }

    /// <summary>
    /// Newest visit first; an empty field filters nothing, and the end date counts whole.
    /// </summary>
    public Task<List<VisitorRecordDto>> GetListAsync(IndexModel.VisitorRecordFilterInput filter)
    {
        // Each WhereIf adds its predicate only when its condition holds. Example: an EndTime at
        // any hour becomes the next midnight, so 23:30 that day is kept and 00:10 the next day is
        // not. Contains is a case-sensitive substring test, and a null field never matches.
        return Task.FromResult(_store.Records.Values
            .WhereIf(filter.StartTime.HasValue, record => record.RecordTime >= filter.StartTime.Value.Date)
            .WhereIf(filter.EndTime.HasValue, record => record.RecordTime < filter.EndTime.Value.Date.AddDays(1))
            .WhereIf(!string.IsNullOrEmpty(filter.CardNumber), record => record.CardNumber?.Contains(filter.CardNumber) == true)
            .WhereIf(!string.IsNullOrEmpty(filter.Name), record => record.Name?.Contains(filter.Name) == true)
            .WhereIf(filter.CheckState.HasValue, record => record.CheckState == filter.CheckState)
            .OrderByDescending(record => record.RecordTime)
            .ToList());
    }

    /// <summary>
    /// Stores the decision; a time left empty becomes the clock's now.
    /// </summary>
    public Task<VisitorRecordDto> UpdateAsync(Guid id, CheckVisitorRecordDto input)
    {
        var record = _store.Records[id];
        record.CheckState = input.CheckState;
        record.CheckTime = input.CheckTime ?? _clock.Now;
        // The content is stored as given, even when it is null.
        record.CheckContent = input.CheckContent;
        return Task.FromResult(record);
    }
}
