/*
 * Lists components: reads the whole table, maps each row and wraps the list. An empty table yields
 * an empty list.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Volo.Abp.ObjectMapping;

namespace Zalvotia.Ics.SprayCuring.Components;

public class SprayCuringComponentAppService(SprayCuringDbContext dbContext, IObjectMapper<SprayCuringApplicationModule> objectMapper)
    : ISprayCuringComponentAppService, ITransientDependency
{
    /// <summary>
    /// There is no filter or paging; every row is loaded into memory before mapping.
    /// </summary>
    public async Task<ListResultDto<SprayCuringComponentDto>> GetAllListAsync() =>
        new(objectMapper.Map<List<SprayCuringComponent>, List<SprayCuringComponentDto>>(await dbContext.SprayCuringComponents.ToListAsync()));
}
