/*
 * Creates and edits records in the singleton store it shares with the review service. CreateAsync
 * gives a new record a fresh id and stores it under that id. UpdateAsync overwrites the stored
 * object in place. Indexing by id throws KeyNotFoundException for an unknown id.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.Visitor.Records.Dtos;

namespace Zalvotia.Ics.Visitor.Records;

public class VisitorRecordAppService : IVisitorRecordAppService, ITransientDependency
{
    private readonly VisitorRecordStore _store;

    public VisitorRecordAppService(VisitorRecordStore store)
    {
        _store = store;
    }

    public Task<VisitorRecordDto> GetAsync(Guid id)
    {
        return Task.FromResult(_store.Records[id]);
    }

    public Task<VisitorRecordDto> CreateAsync(CreateVisitorRecordDto input)
    {
        // The review fields stay at their defaults: NotChecked, with no time and no content.
        var record = new VisitorRecordDto
        {
            Id = Guid.NewGuid(),
            Door = _store.Doors.FirstOrDefault(door => door.Id == input.DoorId),
            RecordTime = input.RecordTime,
            CardNumber = input.CardNumber,
            Name = input.Name,
            PhoneNumber = input.PhoneNumber,
            RecordContent = input.RecordContent,
            WxOpenId = input.WxOpenId
        };
        _store.Records[record.Id] = record;
        return Task.FromResult(record);
    }

    public Task<VisitorRecordDto> UpdateAsync(Guid id, UpdateVisitorRecordDto input)
    {
        var record = _store.Records[id];
        record.RecordTime = input.RecordTime;
        record.CardNumber = input.CardNumber;
        record.Name = input.Name;
        record.RecordContent = input.RecordContent;
        record.WxOpenId = input.WxOpenId;
        record.CheckState = input.CheckState;
        // Unlike the reviewer's update, a null value here clears the time instead of taking now.
        record.CheckTime = input.CheckTime;
        record.CheckContent = input.CheckContent;
        return Task.FromResult(record);
    }
}
