/*
 * Supplies the parameterless constructor for the Banestes tables and the two-digit inscription
 * codes written in remittance records: "01" for CPF and "02" for CNPJ.
 */
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanestes
{
    public partial class TabelasDoBancoBanestes : TabelasDoBanco
    {
        public TabelasDoBancoBanestes()
        {
        }
    }

    public class TipoDeInscricaoBancoBanestes
    {
        public const string Cpf = "01";
        public const string Cnpj = "02";
    }
}
