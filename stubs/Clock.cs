// Stands in for ABP's clock (Volo.Abp.Timing): the local time of this machine.
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.Timing;

public interface IClock
{
    DateTime Now { get; }
}

public class Clock : IClock, ITransientDependency
{
    public DateTime Now => DateTime.Now;
}
