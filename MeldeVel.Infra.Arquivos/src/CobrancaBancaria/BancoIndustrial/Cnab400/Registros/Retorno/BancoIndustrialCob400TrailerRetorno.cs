using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIndustrial.Cnab400.Registros.Retorno
{
    /// <summary>
    /// Last line of the return file, with the same 1 + 393 + 6 column layout as the remittance
    /// trailer. It is kept as a separate type in the return namespace, so return parsing can change
    /// without touching remittance writing.
    /// </summary>
    [FixedLengthRecord()]	
    public class BancoIndustrialCob400TrailerRetorno
    {
        //Tipo de Registro - posição 001 a 001 - 9 (080) Numérico

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        //Brancos - posição 002 a 394 - X (393)

        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        //Nr. Seqüencial de Registros no Arquivo - posição 395 a 400 - 9 (006) Numérico

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
