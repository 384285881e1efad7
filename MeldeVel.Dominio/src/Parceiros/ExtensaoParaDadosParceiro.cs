/*
 * Reads the partner's U_DadosCadastraisEnviados user field as an integer flag. A null or empty
 * field collection, or a null value, gives false, and any nonzero integer gives true through
 * Convert.ToBoolean.
 */
using System;
using System.Linq;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.Parceiros
{
    public static class ExtensaoParaDadosParceiro
    {
        private const string CampoUsuarioParaDadosCadastraisEnviados = "U_DadosCadastraisEnviados";
        public static bool ValidaParceiroParaDadosCadastrais(this Parceiro parceiro)
        {
            if(parceiro.CamposDeUsuario == null || !parceiro.CamposDeUsuario.Any())
                return false;

            return Convert.ToBoolean((parceiro.CamposDeUsuario.FirstOrDefault(x=>x.Key == CampoUsuarioParaDadosCadastraisEnviados).Value ?? 0).To<int>());
        }
    }
}
