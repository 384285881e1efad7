/*
 * Gives an implementer a settable dictionary from field name to boxed value, so user-field values
 * travel with the object.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.CamposDeUsuario
{
    public interface IComCampoDeUsuario
    {
        Dictionary<string, object> CamposDeUsuario { get; set; }
    }
}
