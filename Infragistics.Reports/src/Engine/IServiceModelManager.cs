/*
 * Disposable registry of engine services: a service registers under an explicit Type or its
 * generic type, and GetService also names the consumer type asking for it.
 */
using System;


namespace Infragistics.Reports.Engine
{
    internal interface IServiceModelManager : IEngineService, IDisposable
    {
        void RegisterService(IEngineService engineService, Type serviceType);

        void RegisterService<TService>(TService engineService)
            where TService : IEngineService;

        TService GetService<TService, TConsumer>()
            where TService : IEngineService;
    }
}
