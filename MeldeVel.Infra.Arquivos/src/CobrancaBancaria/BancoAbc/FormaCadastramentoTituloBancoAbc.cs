/*
 * Named one-character string codes for whether a title is registered.
 */
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc
{
    public class FormaCadastramentoTituloBancoAbc
    {
        public const String ComRegistro = "1";
        public const String SemRegistro = "2";
    }
}
