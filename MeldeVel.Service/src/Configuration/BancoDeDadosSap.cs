/*
 * Plain settings holder for an SAP connection: environment, database name, user and password.
 */
using System;

namespace MeldeVel.Service.Configuration
{
    [Serializable]
    public class BancoDeDadosSap
    {
        public string Ambiente { get; set; }
        public string BancoDeDados { get;  set; }
        public string UsuarioSap { get;  set; }
        public string SenhaSap { get;  set; }
    }
}
