using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Microsoft.Extensions.Configuration;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.Visitor.Records.Dtos;

namespace Zalvotia.Ics.Visitor.Records;

/// <summary>
/// The records in memory, shared by both services, and the doors from the settings.
/// </summary>
public class VisitorRecordStore : ISingletonDependency
{
    public VisitorRecordStore(IConfiguration configuration)
    {
        Doors = configuration.GetSection("Visitor:Doors").Get<List<VisitorDoorDto>>() ?? [];
    }

    public List<VisitorDoorDto> Doors { get; }

    public ConcurrentDictionary<Guid, VisitorRecordDto> Records { get; } = new();
}
