namespace DRAMEREL.ApplicationService.Services
{
    /// <summary>
    /// Common base of the application services. Each service keeps its own mapper, bus and
    /// notification handler, injected through its own constructor, so the base holds nothing.
    /// </summary>
    public abstract class BaseApplicationService
    {
    }
}
