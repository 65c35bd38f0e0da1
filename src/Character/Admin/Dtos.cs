/*
 * Admin-side input and response types, mostly empty subclasses of the app-side ones, so both sides
 * send the same fields. Admin timbre responses reuse the app timbre page response, and the timbre
 * create and update inputs carry only Name and Voice.
 */
namespace QuaviNia.XTime.AICharacter.Character.Admin.Dtos;

public class CharactersDto : App.Dtos.CharactersDto;
public class CharactersCreateDto : App.Dtos.CharactersCreateDto;
public class CharactersUpdateDto : CharactersCreateDto;
public class CharactersCreateResponseDto : CharactersDto;
public class CharactersUpdateResponseDto : CharactersDto;
public class CharactersPageRequestDto : App.Dtos.CharactersPageRequestDto;
public class CharactersPageResponseDto : CharactersDto;

public class TimbresDto : App.Dtos.TimbresPageResponseDto;

public class TimbresCreateDto
{
    public string Name { get; set; }

    public string Voice { get; set; }
}

public class TimbresUpdateDto : TimbresCreateDto;
public class TimbresCreateResponseDto : TimbresDto;
public class TimbresPageRequestDto : App.Dtos.TimbresPageRequestDto;
public class TimbresPageResponseDto : TimbresDto;
