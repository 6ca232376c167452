/*
 * Disposable engine service holding three MEF part catalogs, called system, user and report, plus
 * a settable report assembly.
 */
using System;
using System.ComponentModel.Composition.Primitives;
using System.Reflection;

namespace Infragistics.Reports.Engine
{
    internal interface IMefCatalogs : IEngineService, IDisposable
    {
        ComposablePartCatalog SystemCatalog { get; }

        ComposablePartCatalog UserCatalog { get; }

        ComposablePartCatalog ReportCatalog { get; }

        Assembly ReportAssembly { get; set; }
    }
}
