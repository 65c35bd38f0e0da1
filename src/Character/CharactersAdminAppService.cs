/*
 * Admin character service on the generic CRUD base with the unfiltered Query, so it reaches any
 * user's characters by id. New characters get the signed-in admin as creator, which also makes
 * them visible to that admin through the user-facing service.
 */
using QuaviNia.XTime.AICharacter.Character.Admin.Dtos;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Users;

namespace QuaviNia.XTime.AICharacter.Character;

public interface ICharactersAdminAppService : IAICharacterCrudAppService<CharactersDto, CharactersCreateDto,
    CharactersCreateResponseDto, CharactersUpdateDto, CharactersUpdateResponseDto, CharactersPageRequestDto, CharactersPageResponseDto>;

public class CharactersAdminAppService(AICharacterDbContext dbContext, ICurrentUser currentUser)
    : AICharacterCrudAppService<Characters, CharactersDto, CharactersCreateDto, CharactersCreateResponseDto, CharactersUpdateDto,
        CharactersUpdateResponseDto, CharactersPageRequestDto, CharactersPageResponseDto>(dbContext), ICharactersAdminAppService, ITransientDependency
{
    protected override Characters NewEntity()
    {
        return new Characters { CreatorId = currentUser.Id.Value };
    }
}
