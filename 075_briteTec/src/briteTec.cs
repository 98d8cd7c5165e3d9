using System;
using Autofac;
using briteTec.Processes;
using briteTec.Services;
using briteTec.Enums;
using briteTec.Start;

namespace briteTec
{
    public static class briteTec
    {
        /// <summary>
        /// Dependency injection container
        /// </summary>
        private static IContainer _container;

        /// <summary>
        /// Main runs in a single-threaded COM apartment. Main returns void, so the process exit
        /// code stays 0 unless the code under StartProcess sets it.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            //Load implementations of the services
            var builder = new ContainerBuilder();
            // Each registration maps an interface to its class with Autofac's default lifetime, so
            // every resolve builds a new instance. Resolving a type whose constructor asks for an
            // interface not registered here fails at runtime.
            builder.RegisterType<ParameterService>().As<IParameterService>();
            builder.RegisterType<Connector>().As<IConnector>();
            builder.RegisterType<LogUtilsService>().As<ILogUtils>();
            // The global:: prefix is needed because the class is also named briteTec.
            // Inside it, that name means the class and not the namespace.
            builder.RegisterType<global::briteTec.Processes.EDocument>().As<IEdocumentService>();
            builder.RegisterType<LicensePackageValidator>().As<ILicensePackageValidatorService>();
            builder.RegisterType<PayrollDocumentService>().As<IPayrollDocumentService>();
            builder.RegisterType<HttpMiddlewareService>().As<IHttpMiddlewareService>();
            builder.RegisterType<GeneralService>().As<IGeneralService>();
            builder.RegisterType<Security>().As<ISecurityService>();
            builder.RegisterType<CompanyService>().As<ICompanyService>();
            builder.RegisterType<EventService>().As<IEventService>();
            builder.RegisterType<VoucherBalanceService>().As<IVoucherBalanceService>();
            builder.RegisterType<DianResolutionService>().As<IDianResolutionService>();
            builder.RegisterType<RevalidateDocumentsService>().As<IRevalidateDocumentsService>();
            builder.RegisterType<JsonProcess>().As<IJsonProcessService>();
            builder.RegisterType<ThirdPartyService>().As<IThirdPartyService>();
            builder.RegisterType<DianScrapingService>().As<IDianScrapingService>();
            builder.RegisterType<DocumentSearchService>().As<IDocumentSearchService>();

            //Activate all Register types 
            _container = builder.Build();
            
            //Use TLS 1.2 for all connections
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            // Use the dependency injection container to start the process
            using (var scope = _container.BeginLifetimeScope())
            {
                // TLS 1.2 is set before this call, so every connection made while the operation
                // runs uses it. The assignment replaces the allowed protocols instead of adding
                // one. Disposing the scope also disposes the disposable components it created.
                scope.Resolve<IConnector>().StartProcess(args);
            }
        }

    }
}
