/*
 * The reviewer's operations: read one record, list records with filters, and store a decision; the
 * filter type is the MyCheck page's own input class.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zalvotia.Ics.Visitor.Records.Dtos;
using Zalvotia.Ics.Visitor.Web.Pages.Visitor.MyCheck;

namespace Zalvotia.Ics.Visitor.Records;

/// <summary>
/// The reviewer's side of the visitor records.
/// </summary>
public interface IVisitorMyCheckAppService
{
    Task<VisitorRecordDto> GetAsync(Guid id);

    Task<List<VisitorRecordDto>> GetListAsync(IndexModel.VisitorRecordFilterInput filter);

    Task<VisitorRecordDto> UpdateAsync(Guid id, CheckVisitorRecordDto input);
}
