using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIndustrial.Cnab400.Registros
{
    /// <summary>
    /// Last line of the remittance file: type "9", spaces, then the sequence number. Its
    /// SequencialArquivo should follow the number of the last detail or message line, since it
    /// shares the file-wide line counter.
    /// </summary>
    [FixedLengthRecord()]	
    public class BancoIndustrialCob400Trailer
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
