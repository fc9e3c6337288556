/*
 * Defines an abstract exception for AI integration errors and three concrete subclasses that only
 * pass a message to it. Callers can catch the base type or one specific case.
 */
namespace Renraro.Model
{
    /// <summary>
    /// This class is abstract, so only its subclasses can be thrown, and catching it catches each
    /// of them.
    /// </summary>
    public abstract class AiIntegrationException : System.Exception
    {
        public AiIntegrationException(string message) : base(message) { }
    }

    public class AiIntegrationValidateFeatureIdException : AiIntegrationException
    {
        public AiIntegrationValidateFeatureIdException(string message) : base(message) { }
    }

    public class AiIntegrationValidateOnlyStringException : AiIntegrationException
    {
        public AiIntegrationValidateOnlyStringException(string message) : base(message) { }
    }

    public class AiIntegrationValidateOnlyExplicitException : AiIntegrationException
    {
        public AiIntegrationValidateOnlyExplicitException(string message) : base(message) { }
    }
}
