/*
 * Named string codes distinguishing traditional from book-entry documents, "1" and "2".
 */
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc
{
    public class TipoDocumentoBancoAbc
    {
        public const String Tradicional = "1";
        public const String Escritural = "2";
    }
}
