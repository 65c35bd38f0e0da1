/*
 * An empty ABP module that adds no dependencies, services or settings.
 */
using Volo.Abp.Modularity;

namespace QuaviNia.XTime.AICharacter;

public class AICharacterApplicationContractsModule : AbpModule
{
}
