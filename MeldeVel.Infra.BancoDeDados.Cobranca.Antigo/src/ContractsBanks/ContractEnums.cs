/*
 * Contract settings for the write-off date source, how a bill is identified, and the drawer's
 * document type.
 */
namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks
{
    /// <summary>
    /// The members after the first take implicit values 1 and 2.
    /// </summary>
    public enum DataBaixaRetornoEnum
    {
        DataDaOcorrencia = 0,
        DataDoCredito,
        DataOcorrenciaEDataCredito
    }

    public enum IdentifyBoeByType
    {
        None = 0,
        ControlNumber = 1,
        OurNumber = 2,
    }

    public enum DrawerGuaranterCnpjCpfTypeEnum
    {
        None = 0,
        Cpf = 1,
        Cnpj = 2,
    }

   
}
