using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.SprayCuring.Clients;
using Zalvotia.Ics.SprayCuring.Components;

namespace Zalvotia.Ics.SprayCuring;

public class SprayCuringDbContext(DbContextOptions<SprayCuringDbContext> options) : DbContext(options)
{
    public DbSet<SprayCuringClient> SprayCuringClients { get; set; } = default!;

    public DbSet<SprayCuringClientNode> SprayCuringClientNodes { get; set; } = default!;

    public DbSet<SprayCuringClientAutoTime> SprayCuringClientAutoTimes { get; set; } = default!;

    public DbSet<SprayCuringComponent> SprayCuringComponents { get; set; } = default!;

    /// <summary>
    /// Finds a row by id; an unknown id throws, so a request for it fails instead of changing nothing.
    /// </summary>
    public async Task<TEntity> GetAsync<TEntity>(Guid id) where TEntity : class =>
        await FindAsync<TEntity>(id) ?? throw new KeyNotFoundException($"There is no {typeof(TEntity).Name} with id {id}.");

    /// <summary>
    /// Finds a row by id as GetAsync does, changes it and saves it.
    /// </summary>
    public async Task ChangeAsync<TEntity>(Guid id, Action<TEntity> change) where TEntity : class
    {
        change(await GetAsync<TEntity>(id));
        await SaveChangesAsync();
    }
}
