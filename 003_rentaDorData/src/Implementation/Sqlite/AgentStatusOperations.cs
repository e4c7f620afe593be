/*
 * Reads, inserts and renames agent status records through the context given to the constructor,
 * with each write committed by its own SaveChanges.
 */
using System;
using System.Collections.Generic;
using rentaDor.Data.Abstractions;
using rentaDor.Data.Model;

namespace rentaDor.Data.Implementation.Sqlite
{
    public class AgentStatusOperations:IAgentStatusOperations
    {
        private InventDataEntities context;
        public AgentStatusOperations(InventDataEntities context)
        {
            this.context = context;
        }
        public IEnumerable<AgentStatus> AgentStatuses
        {
            get 
            {
                return context.AgentStatuses;
            }
        }

        public long CreateAgentStatus(AgentStatus item)
        {
            // Only an item with Id 0 is inserted; any other Id is returned as it came, without a
            // write.
            if (item.Id == 0)
            {
                context.AgentStatuses.AddObject(item);
                context.SaveChanges();
            }
            return item.Id;
        }

        public long UpdateAgentStatus(AgentStatus item)
        {
            // Attaching a stub that carries only the Id makes the following Name assignment the
            // sole recorded change, so only Name is written.
            var agStatus = new AgentStatus() { Id = item.Id };
            context.AgentStatuses.Attach(agStatus);
            agStatus.Name = item.Name;
            context.SaveChanges();
            return agStatus.Id;
        }

        public bool RemoveAgentStatus(int idAgentStatus)
        {
            throw new NotSupportedException();
        }
    }
}
