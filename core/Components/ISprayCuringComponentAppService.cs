/*
 * Component service contract: lists every component as one unpaged result.
 */
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.SprayCuring.Components;

public interface ISprayCuringComponentAppService
{
    Task<ListResultDto<SprayCuringComponentDto>> GetAllListAsync();
}
