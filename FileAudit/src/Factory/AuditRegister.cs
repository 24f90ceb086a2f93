/*
 * Builds a catalogue of every concrete rule class found in the assembly that defines BaseRule. It
 * keeps only types whose namespace is exactly FileAudit.Rules. Each matching class is created
 * through its parameterless constructor and filed under its ID, with the first instance of an ID
 * kept. A class that fails to construct is logged and left out. Default repeats all of this on
 * each access, so callers get new rule instances every time.
 */
using FileAudit.Interfaces;
using FileAudit.Rules;

using System;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;

namespace FileAudit.Factory
{
    public class AuditRegister
    {
        /// <summary>
        /// Rule ID mapped to the one instance kept for it.
        /// </summary>
        private Dictionary<int, IRule> _regedit = new Dictionary<int, IRule>();

        public static AuditRegister Default
        {
            get
            {
                var auditRegisteration = new AuditRegister();
                auditRegisteration.LoadRuleFromAssembly().ForEach(
            rule =>
            {
                auditRegisteration.Register(rule);
            });
                return auditRegisteration;
            }
        }

        private void Register(IRule newJob)
        {
            // When two rules share an ID, the one added first stays, and the later one is only
            // logged by Name.
            if (this._regedit.ContainsKey(newJob.ID))
            {
                Console.WriteLine($"{newJob.Name} exists");
                return;
            }
            this._regedit.Add(newJob.ID, newJob);
        }

        /// <summary>
        /// Each read copies the values into a new list. The order is the dictionary's enumeration
        /// order, not a sorted one.
        /// </summary>
        public List<IRule> RegisteredJobs { get { return _regedit.Values.ToList();} }

        private List<Type> LoadTypeFromAssembly()
        {
            // The comparison is ordinal and exact, so types in nested namespaces such as
            // FileAudit.Rules.X are not included.
            return LoadableTypes(typeof(BaseRule)
                            .Assembly)
                            .Where(t => String.Equals(t.Namespace, "FileAudit.Rules", StringComparison.Ordinal))
                            .ToList();
        }

        /// <summary>
        /// The assembly's types. Where WPF is missing (under Mono) the audit window's type does not
        /// load; the others, the rules among them, are taken.
        /// </summary>
        private static IEnumerable<Type> LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                // The exception's Types array holds null where a type failed to load. Those
                // entries are removed and the rest are returned.
                return e.Types.Where(t => t != null);
            }
        }


        private List<IRule> LoadRuleFromAssembly()
        {
            List<Type> rules = LoadTypeFromAssembly();
            List<IRule> newRules = new List<IRule>();
            foreach (Type rule in rules)
            {
                // IsSubclassOf excludes BaseRule itself, and the abstract check excludes
                // intermediate base classes.
                if (!rule.IsAbstract && rule.IsSubclassOf(typeof(BaseRule)))
                {
                    try
                    {
                        // A class without a public parameterless constructor throws here and ends
                        // up in the catch below.
                        newRules.Add((IRule)Activator.CreateInstance(rule));
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("Cannot create " + rule?.Name);
                        Console.WriteLine(e);
                    }
                }
            }
            return newRules;
        }
    }
}
