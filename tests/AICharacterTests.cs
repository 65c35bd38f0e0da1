/*
 * Integration tests hosting the whole app in memory, with a new ai.py process and a new temporary
 * SQLite file for each test. Each simulated user is an HttpClient with a bearer token from
 * signin.py for a new random user id and the given permission claims. The tests check owner
 * scoping, admin permissions and text and audio chat end to end.
 */
using System.Diagnostics;
using System.Net.Http.Json;
using System.Text;
using Microsoft.AspNetCore.Mvc.Testing;
using QuaviNia.XTime.AICharacter.Character.App.Dtos;
using QuaviNia.XTime.AICharacter.Chat.App.Dtos;
using Volo.Abp.Application.Dtos;
using static System.Net.HttpStatusCode;
using Admin = QuaviNia.XTime.AICharacter.Character.Admin.Dtos;

namespace QuaviNia.XTime.AICharacter.Tests;

public class AICharacterTests : WebApplicationFactory<Program>
{
    private static readonly string Stubs = AppContext.BaseDirectory + "../../../../stubs/";

    private readonly Process _ai;

    public AICharacterTests()
    {
        // The script's first output line is read as its port. These process-wide variables must be
        // set before the first CreateClient builds the host, since configuration is read then.
        _ai = Process.Start(new ProcessStartInfo("python3", $"{Stubs}ai.py 0") { RedirectStandardOutput = true });
        var port = _ai.StandardOutput.ReadLine();
        Environment.SetEnvironmentVariable("AI__BaseUrl", $"http://127.0.0.1:{port}");
        Environment.SetEnvironmentVariable("ConnectionStrings__Default", $"Data Source={Path.GetTempFileName()}");
    }

    [Fact]
    public async Task CharactersAndSettingsReachOnlyTheirOwner()
    {
        var (ann, bob) = (User(), User());
        var admin = User("AICharacter.Admin.Characters", "AICharacter.Admin.Characters.Create", "AICharacter.Admin.Characters.Update");
        Assert.Equal(Unauthorized, (await CreateClient().GetAsync("api/ai-character/app/characters/page")).StatusCode);
        var id = (await Post<CharactersCreateResponseDto>(ann, "app/characters", new CharactersCreateDto())).Id;
        // Query hides Ann's character from Bob, and the KeyNotFoundException surfaces as 404.
        Assert.Equal(NotFound, (await bob.GetAsync($"app/characters/{id}")).StatusCode);
        (await admin.PutAsJsonAsync($"admin/characters/{id}", new Admin.CharactersUpdateDto { Name = "Anna" })).EnsureSuccessStatusCode();
        // The admin's update, made through the unfiltered admin service, is visible to Ann as the
        // new name.
        Assert.Equal("Anna", (await ann.GetFromJsonAsync<CharactersDto>($"app/characters/{id}")).Name);
        Assert.Equal(Forbidden, (await admin.DeleteAsync($"admin/characters/{id}")).StatusCode);
        // The admin becomes creator of this character, so the user-facing lookup that follows
        // finds it.
        var made = await Post<Admin.CharactersCreateResponseDto>(admin, "admin/characters", new Admin.CharactersCreateDto());
        (await admin.GetAsync($"app/characters/{made.Id}")).EnsureSuccessStatusCode();

        var settings = await Post<CharacterSettingsCreateResponseDto>(ann, "app/character-settings", new CharacterSettingsCreateDto { CharacterId = id });
        Assert.Equal(id, (await ann.GetFromJsonAsync<CharacterSettingsDto>($"app/character-settings/{settings.Id}")).CharacterId);
        // Settings are filtered by UserId, so Bob's delete finds nothing and gets 404.
        Assert.Equal(NotFound, (await bob.DeleteAsync($"app/character-settings/{settings.Id}")).StatusCode);
    }

    [Fact]
    public async Task TimbresAndChat()
    {
        var (ann, admin) = (User(), User("AICharacter.Admin.Timbres", "AICharacter.Admin.Timbres.Create", "AICharacter.Admin.Timbres.Delete"));
        var timbre = await Post<Admin.TimbresCreateResponseDto>(admin, "admin/timbres", new Admin.TimbresCreateDto { Name = "Echo", Voice = "echo" });
        // Exactly one timbre is listed because each test starts with an empty database file.
        Assert.Equal("Echo", Assert.Single((await ann.GetFromJsonAsync<PagedResultDto<TimbresPageResponseDto>>("app/timbres/page")).Items).Name);

        var character = await Post<CharactersCreateResponseDto>(ann, "app/characters", new CharactersCreateDto { Prompt = "Ann", TimbreId = timbre.Id });
        var chat = new CreateChatDto { CharacterId = character.Id, Content = "hi" };
        Assert.Equal("Ann heard: hi", await (await ann.PostAsJsonAsync("app/chat", chat)).Content.ReadAsStringAsync());
        // The admin did not create this character, so the per-user lookup in the chat service
        // gives 404.
        Assert.Equal(NotFound, (await admin.PostAsJsonAsync("app/chat", chat)).StatusCode);
        var speech = await Post<byte[]>(ann, "app/chat/audio", chat);
        Assert.Contains("echo", Encoding.UTF8.GetString(speech));
        var heard = await Post<byte[]>(ann, "app/chat/audio-to-audio", new CreateAudioChatDto { CharacterId = character.Id, Audio = speech });
        // These bytes are transcribed to the first reply, and answering that text puts the prompt
        // in twice: Ann heard: Ann heard: hi.
        Assert.Contains("Ann heard: Ann heard: hi", Encoding.UTF8.GetString(heard));
        (await admin.DeleteAsync($"admin/timbres/{timbre.Id}")).EnsureSuccessStatusCode();
    }

    protected override void Dispose(bool disposing)
    {
        _ai.Kill();
        base.Dispose(disposing);
    }

    private HttpClient User(params string[] permissions)
    {
        // signin.py gets a new Guid as user id followed by the permission names; its trimmed
        // output becomes the bearer token.
        var signin = Process.Start(new ProcessStartInfo("python3", [$"{Stubs}signin.py", Guid.NewGuid().ToString(), .. permissions]) { RedirectStandardOutput = true });
        var client = CreateClient();
        // The trailing slash keeps ai-character in the path when relative URLs such as
        // app/characters are resolved.
        client.BaseAddress = new Uri(client.BaseAddress, "api/ai-character/");
        client.DefaultRequestHeaders.Add("Authorization", "Bearer " + signin.StandardOutput.ReadToEnd().Trim());
        return client;
    }

    private static async Task<T> Post<T>(HttpClient client, string url, object input)
    {
        var response = await client.PostAsJsonAsync(url, input);
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<T>();
    }
}
