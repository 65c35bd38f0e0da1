/*
 * Base class for the module's controllers, whose constructor points inherited localization at
 * AICharacterResource.
 */
using QuaviNia.XTime.AICharacter.Localization;
using Volo.Abp.AspNetCore.Mvc;

namespace QuaviNia.XTime.AICharacter;

/* Inherit your controllers from this class.
 */
public abstract class AICharacterController : AbpControllerBase
{
    protected AICharacterController()
    {
        LocalizationResource = typeof(AICharacterResource);
    }
}
