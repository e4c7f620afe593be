/*
 * Collects the domains a user can sign in to for the software inventory: the domain of the current
 * user and, when the computer belongs to an Active Directory forest, every domain of that forest.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices.ActiveDirectory;
using rentaDor.Model;

namespace ScanOperations.Data
{
    public interface IDomainCollector
    {
        List<DomainData> CollectDomains();
    }

    public class DomainCollector : IDomainCollector
    {
        public List<DomainData> CollectDomains()
        {
            var names = new List<string> { Environment.UserDomainName };
            try
            {
                foreach (Domain domain in Forest.GetCurrentForest().Domains)
                {
                    if (!names.Contains(domain.Name))
                        names.Add(domain.Name);
                }
            }
            catch (Exception)
            {
                // Not in a forest: the user's own domain is all there is.
            }
            return names.ConvertAll(name => new DomainData(name));
        }
    }
}
