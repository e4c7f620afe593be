/*
 * The agent statuses a computer can have.
 */
using System.Collections.Generic;
using rentaDor.Data.Model;

namespace rentaDor.Data.Abstractions
{
    public interface IAgentStatusOperations
    {
        IEnumerable<AgentStatus> AgentStatuses { get; }
        /// <summary>
        /// Create and update return a long, and removal takes an int id and gives a bool; no lookup
        /// by name is offered.
        /// </summary>
        long CreateAgentStatus(AgentStatus item);
        long UpdateAgentStatus(AgentStatus item);
        bool RemoveAgentStatus(int idAgentStatus);
    }
}
