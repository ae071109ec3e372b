/*
 * Registers AutoMapper maps between the visitor-record page view models and the record DTOs,
 * turning form input into create, update or check DTOs and loaded DTOs back into edit, check or
 * display models.
 */
namespace Zalvotia.Ics.Visitor.Web;

using global::AutoMapper;
using Visitor.Records.Dtos;
using Visitor.Web.Pages.Visitor.Records.VisitorRecord.ViewModels;

public class VisitorWebSharedAutoMapperProfile : Profile {
	public VisitorWebSharedAutoMapperProfile() {
		CreateMap<CreateVisitorRecordViewModel, CreateVisitorRecordDto>();

		CreateMap<EditVisitorRecordViewModel, UpdateVisitorRecordDto>();
		CreateMap<VisitorRecordDto, EditVisitorRecordViewModel>();

		// The display model flattens the door's area name and formats the record time to minute
		// precision.
		CreateMap<VisitorRecordDto, ViewVisitorRecordViewModel>()
			.ForMember(
				dest => dest.AreaName,
				opts => {
					// A null area name becomes an empty string.
					opts.MapFrom(src => src.Door.Area.Name ?? "");
				}
			)
			.ForMember(dest => dest.RecordTime,
				opts => { opts.MapFrom(src => src.RecordTime.ToString("yyyy-MM-dd HH:mm")); })
		;


		CreateMap<CheckEditVisitorRecordViewModel, UpdateVisitorRecordDto>();
		CreateMap<VisitorRecordDto, CheckEditVisitorRecordViewModel>();

		// The check form also maps to the check DTO.
		CreateMap<CheckEditVisitorRecordViewModel, CheckVisitorRecordDto>();
	}
}
