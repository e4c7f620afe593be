/*
 * Builds the data context, seeds default lookup rows and hands that one context to every operation
 * object the repository exposes. All three constructors end in InitileseClassOperations, so
 * seeding runs each time a repository is created.
 */
using System.Linq;
using System.Data.Entity.Core.Objects;
using rentaDor.Data.Abstractions;
using rentaDor.Data.Model;
using rentaDor.Data.Resources;

namespace rentaDor.Data.Implementation.Sqlite
{
    public class Repository : BaseRepository
    {
        /// <summary>
        /// Entity Framework metadata resource paths for the model, needed when an entity connection
        /// string is built from a plain provider connection string.
        /// </summary>
        const string meta = @"res://*/Model.InventModel.csdl|res://*/Model.InventModel.ssdl|res://*/Model.InventModel.msl";

        public Repository()
        {
            context = new InventDataEntities();
            InitileseClassOperations();

        }

        public Repository(string connectonString)
        {
            // Wraps the caller's provider connection string with the model metadata and the SQL
            // Server client provider to form an entity connection string.
            var entityBuilder = new System.Data.Entity.Core.EntityClient.EntityConnectionStringBuilder();
            entityBuilder.Metadata = meta;
            entityBuilder.Provider = "System.Data.SqlClient";
            entityBuilder.ProviderConnectionString = connectonString;

            context = new InventDataEntities(entityBuilder.ConnectionString);
            InitileseClassOperations();
        }

        public Repository(InventDataEntities Context)
        {
            context = Context;
            InitileseClassOperations();
        }


        void InitileseClassOperations()
        {
            // A default agent status with Id 0 is added only when the table is empty.
            if (!context.AgentStatuses.Any())
            {
                context.AgentStatuses.AddObject(new AgentStatus()
                {
                    Id = 0,
                    Name = Resources.Data.AgentStatusDefault
                });
                context.SaveChanges();
            }
            // Hardware types are seeded only when the table is empty, so an existing list never
            // gains newer enum members.
            HardwareTypeOperations = new Sqlite.HardwareTypeOperations(context);
            if (!context.HardwareTypes.Any())
            {
                HardwareTypeOperations.CreateHardwareTypes();
            }
            AccountOperations = new Sqlite.AccountOperations(context);
            
            AgentStatusOperations = new Sqlite.AgentStatusOperations(context);
            ComputerAccountOperations = new Sqlite.ComputerAccountOperations(context);
            ComputerOperations = new Sqlite.ComputerOperations(context);
            DashBoardOperations = new Sqlite.DashBoardOperations(context);
            SoftwareInstallationOperations = new Sqlite.SoftwareInstallationOperations(context);
            HardwareOperations = new Sqlite.HardwareOperations(context);
            SoftwareLibraryCatalog = new Sqlite.SoftwareLibraryOperations(context);
            
            LicensesInfoOperation=new LicensesOperation(context);
        }
    }
}
