/*
 * Record-keeping operations: read by id, create a record, and replace every editable field of an
 * existing one.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.Visitor.Records.Dtos;

namespace Zalvotia.Ics.Visitor.Records;

public interface IVisitorRecordAppService
{
    Task<VisitorRecordDto> GetAsync(Guid id);

    Task<VisitorRecordDto> CreateAsync(CreateVisitorRecordDto input);

    Task<VisitorRecordDto> UpdateAsync(Guid id, UpdateVisitorRecordDto input);
}
