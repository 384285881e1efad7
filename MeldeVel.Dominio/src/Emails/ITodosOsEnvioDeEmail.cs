/*
 * Contract with one call that sends an email described by a ParametroEmail.
 */
namespace MeldeVel.Dominio.Emails
{
    public interface ITodosOsEnvioDeEmail
    {
        void EnviarEmail(ParametroEmail parametroEmail);
    }
}
