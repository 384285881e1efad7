/*
 * User row shown in the licence grid; TemLicenca is set when the user's code is in the licence's
 * LinkedUsers.
 */
using System;
namespace LicenseControlLib.Models
{
  [Serializable]
  public class UsuarioDoSap
  {
    public string CodigoDoUsuario { get; set; }

    public string NomeDoUsuario { get; set; }

    public string Departamento { get; set; }

    public string SuperUsuario { get; set; }

    public bool TemLicenca { get; set; }
  }
}
