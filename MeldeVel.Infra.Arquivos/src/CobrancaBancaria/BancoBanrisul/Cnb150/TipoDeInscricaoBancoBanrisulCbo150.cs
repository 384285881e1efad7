/*
 * Inscription-type codes written to E records: CNPJ "1", CPF "2".
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnb150
{
    public class TipoDeInscricaoBancoBanrisulCbo150
    {
        public const string  Cnpj = "1";
        public const string  Cpf= "2";
    }
}
