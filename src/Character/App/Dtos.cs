/*
 * Input and response types for the user-facing character, settings and timbre services. Responses
 * derive from EntityDto<Guid> and so carry Id; create and update inputs carry neither an Id nor an
 * owner field, so the base service's copy by property name never changes a row's key, CreatorId or
 * UserId.
 */
using Volo.Abp.Application.Dtos;

namespace QuaviNia.XTime.AICharacter.Character.App.Dtos;

public class CharactersDto : EntityDto<Guid>
{
    public string Name { get; set; }

    public string Prompt { get; set; }

    public Guid TimbreId { get; set; }
}

public class CharactersCreateDto
{
    public string Name { get; set; }

    public string Prompt { get; set; }

    public Guid TimbreId { get; set; }
}

public class CharactersUpdateDto : CharactersCreateDto;
public class CharactersCreateResponseDto : CharactersDto;
public class CharactersUpdateResponseDto : CharactersDto;
/// <summary>
/// Paging requests add nothing to SkipCount and MaxResultCount, so a page is filtered only by the
/// service's own Query.
/// </summary>
public class CharactersPageRequestDto : PagedResultRequestDto;
public class CharactersPageResponseDto : CharactersDto;

public class CharacterSettingsDto : EntityDto<Guid>
{
    public Guid CharacterId { get; set; }

    public Guid TimbreId { get; set; }
}

public class CharacterSettingsCreateDto
{
    public Guid CharacterId { get; set; }

    public Guid TimbreId { get; set; }
}

public class CharacterSettingsUpdateDto : CharacterSettingsCreateDto;
public class CharacterSettingsCreateResponseDto : CharacterSettingsDto;
public class CharacterSettingsUpdateResponseDto : CharacterSettingsDto;
public class CharacterSettingsPageRequestDto : PagedResultRequestDto;
public class CharacterSettingsPageResponseDto : CharacterSettingsDto;

public class TimbresPageRequestDto : PagedResultRequestDto;

public class TimbresPageResponseDto : EntityDto<Guid>
{
    public string Name { get; set; }

    public string Voice { get; set; }
}
