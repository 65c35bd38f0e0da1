/*
 * ABP module that depends on the application contracts and MVC modules, registers this assembly's
 * controllers with MVC before services are built, and layers the ABP UI localization texts beneath
 * the module's own resource.
 */
using Volo.Abp.Modularity;
using Microsoft.Extensions.DependencyInjection;
using Localization.Resources.AbpUi;
using QuaviNia.XTime.AICharacter.Localization;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Localization;

namespace QuaviNia.XTime.AICharacter;

[DependsOn(
    typeof(AICharacterApplicationContractsModule),
    typeof(AbpAspNetCoreMvcModule))]
public class AICharacterHttpApiModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            // IfNotExists keeps the assembly from being added twice when another module has
            // already registered it.
            mvcBuilder.AddApplicationPartIfNotExists(typeof(AICharacterHttpApiModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpLocalizationOptions>(options =>
        {
            options.Resources
                .Get<AICharacterResource>()
                .AddBaseTypes(
                    typeof(AbpUiResource)
                );
        });
    }
}
