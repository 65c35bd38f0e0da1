/*
 * Generic create, read, update, delete and paging over one EF Core entity set, plus the interface
 * the concrete services expose. Select, update, delete and paging reach rows only through Query,
 * directly or via FindAsync, so a subclass that narrows Query narrows all four. NewEntity lets a
 * subclass preset fields before the input is copied in. Entities become responses through a JSON
 * round trip, so only same-named properties carry over.
 */
using System.Text.Json;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.XTime.AICharacter;

public interface IAICharacterCrudAppService<TDto, TCreateInput, TCreateResponse, TUpdateInput, TUpdateResponse, TPageRequest, TPageResponse>
{
    Task<TDto> SelectAsync(Guid id);

    Task<TCreateResponse> InsertAsync(TCreateInput input);

    Task<TUpdateResponse> UpdateAsync(Guid id, TUpdateInput input);

    Task DeleteAsync(Guid id);

    Task<PagedResultDto<TPageResponse>> GetPageAsync(TPageRequest input);
}

public abstract class AICharacterCrudAppService<TEntity, TDto, TCreateInput, TCreateResponse, TUpdateInput, TUpdateResponse, TPageRequest, TPageResponse>(AICharacterDbContext dbContext)
    where TEntity : class, new()
    where TPageRequest : PagedResultRequestDto
{
    protected virtual IQueryable<TEntity> Query()
    {
        return dbContext.Set<TEntity>();
    }

    protected virtual TEntity NewEntity()
    {
        return new TEntity();
    }

    public virtual async Task<TDto> SelectAsync(Guid id)
    {
        return Map<TDto>(await FindAsync(id).ConfigureAwait(false));
    }

    public virtual async Task<TCreateResponse> InsertAsync(TCreateInput input)
    {
        var entity = NewEntity();
        // EF Core copies only input properties whose names match entity properties, so a field
        // preset by NewEntity, such as an owner id, survives unless the input has a property of
        // the same name.
        dbContext.Add(entity).CurrentValues.SetValues(input);
        await dbContext.SaveChangesAsync().ConfigureAwait(false);
        return Map<TCreateResponse>(entity);
    }

    public virtual async Task<TUpdateResponse> UpdateAsync(Guid id, TUpdateInput input)
    {
        var entity = await FindAsync(id).ConfigureAwait(false);
        dbContext.Entry(entity).CurrentValues.SetValues(input);
        await dbContext.SaveChangesAsync().ConfigureAwait(false);
        return Map<TUpdateResponse>(entity);
    }

    public virtual async Task DeleteAsync(Guid id)
    {
        dbContext.Remove(await FindAsync(id).ConfigureAwait(false));
        await dbContext.SaveChangesAsync().ConfigureAwait(false);
    }

    public virtual async Task<PagedResultDto<TPageResponse>> GetPageAsync(TPageRequest input)
    {
        var query = Query();
        return new PagedResultDto<TPageResponse>
        {
            TotalCount = await query.CountAsync().ConfigureAwait(false),
            Items = Map<List<TPageResponse>>(await query.OrderBy(e => EF.Property<Guid>(e, "Id"))
                .Skip(input.SkipCount).Take(input.MaxResultCount).ToListAsync().ConfigureAwait(false))
        };
    }

    protected virtual async Task<TEntity> FindAsync(Guid id)
    {
        // Id is matched by name through EF.Property, so each entity type needs a Guid property
        // named Id; an id outside Query throws KeyNotFoundException, so update and delete stop
        // before changing anything.
        return await Query().FirstOrDefaultAsync(e => EF.Property<Guid>(e, "Id") == id).ConfigureAwait(false)
            ?? throw new KeyNotFoundException();
    }

    private static T Map<T>(object source)
    {
        return JsonSerializer.Deserialize<T>(JsonSerializer.Serialize(source));
    }
}
