/*
 * Holds one Employee object in a public field for the cache.
 */
using Allafen.Objects;

namespace Allafen.Cache
{
    internal class EmployeeWrapper
    {
        public Employee employee;
        public EmployeeWrapper(Employee employee)
        {
            this.employee = employee;
        }
    }
}
