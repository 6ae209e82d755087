// Stand-in for WebActivatorEx, which no registry here serves: runs the methods that this assembly's
// attributes name, the start ones when the site starts, the shutdown ones when it stops.
using System;

[assembly: System.Web.PreApplicationStartMethod(typeof(WebActivatorEx.PreApplicationStartMethodAttribute), "Run")]

namespace WebActivatorEx
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class PreApplicationStartMethodAttribute : Attribute
    {
        private readonly Type type;
        private readonly string methodName;

        public PreApplicationStartMethodAttribute(Type type, string methodName)
        {
            this.type = type;
            this.methodName = methodName;
        }

        public static void Run()
        {
            // Only this assembly's attributes are read, in reflection's order, whereas
            // WebActivatorEx scans the bin folder's assemblies and sorts by each attribute's
            // Order.
            foreach (PreApplicationStartMethodAttribute a in typeof(PreApplicationStartMethodAttribute).Assembly.GetCustomAttributes(typeof(PreApplicationStartMethodAttribute), false))
            {
                if (a is ApplicationShutdownMethodAttribute)
                {
                    AppDomain.CurrentDomain.DomainUnload += (o, e) => a.Invoke();
                }
                else
                {
                    a.Invoke();
                }
            }
        }

        private void Invoke()
        {
            type.GetMethod(methodName).Invoke(null, null);
        }
    }

    public class ApplicationShutdownMethodAttribute : PreApplicationStartMethodAttribute
    {
        public ApplicationShutdownMethodAttribute(Type type, string methodName) : base(type, methodName)
        {
        }
    }
}
