using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400CAN.Regsitros
{
    /// <summary>
    /// Registro de identificação da chave da NFE
    /// </summary>
    [FixedLengthRecord()]
    public class BancoBradescoCob400Detalhe1444PriveVik : BancoBradescoCob400Detalhe1PriveVik
    {
        /// <summary>
        /// Chave correspondente ao grupo da NF-e
        /// Dependendo do caso, informar:
        ///     - Chave da NF-e, conforme GERADO pelo prestador/fornecedor
        ///     - Chave da NSU NFS-e, conforme GERADO pelo prestador/fornecedor
        /// </summary>
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ChaveNfe;
    }
}
