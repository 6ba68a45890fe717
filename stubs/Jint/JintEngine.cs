// Stand-in for the old Jint engine API (JintEngine.SetParameter / Run), which no registry serves:
// it hands on to the served Jint 2.10.4.
namespace Jint
{
    public class JintEngine
    {
        private readonly Engine engine = new Engine();

        public void SetParameter(string name, object value)
        {
            engine.SetValue(name, value);
        }

        /// <summary>
        /// Runs the script and returns the value of its last statement.
        /// </summary>
        public object Run(string script)
        {
            return engine.Execute(script).GetCompletionValue().ToObject();
        }
    }
}
