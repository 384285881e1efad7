using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIndustrial.Cnab400.Registros
{
    /// <summary>
    /// First line of the remittance file. TipoDeRegistro defaults to "0". Operacao is an int
    /// written in one column, so only values 0 to 9 fit. The layout uses 2 for remittance. The
    /// literal fields and the bank code are not defaulted, so the caller must fill them.
    /// DataGeracao is written as ddMMyy. SequencialArquivo on this line starts the line counter
    /// that the detail and trailer lines continue.
    /// </summary>
    [FixedLengthRecord()]	
    public class BancoIndustrialCob400Header
    {
        //Tipo de Registro - posição 001 a 001 - 9 (080) Numérico

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        //Codigo de remessa
        //“2” = REMESSA
        //“1” = ACERTO DE DADOS – não utilizado
        //Posição 002 a 002 - 9 (001) Numérico

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        //Identificação por extenso do tipo de movimento – Literal = “REMESSA”
        //Posição 003 a 009 – X (007) Alfanumérico

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRemessa;

        //Tipo de Serviço - “01” = COBRANÇA
        //Posição 010 a 011 - 9 (002) Numérico

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;

        //Identificação por extenso do tipo de serviço – Literal = “COBRANCA”
        //Posição 012 a 026 – X (015) Alfanumérico

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        //Convênio – Número fornecido pelo Banco
        //Posição 027 a 046 - X (020) Alfanumérico

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;

        //Nome da empresa
        //Posição 047 a 076 - X (030) Alfanumérico

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        //Código do Banco – “604” = Banco Industrial do Brasil - BIB
        //Posição 077 a 079 - 9 (003) Numérico

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        //Nome por extenso do banco – ”BANCO INDUSTRIAL”
        //Posição 080 a 094 - X (015) Alfanumérico

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        //Data da Gravação HomeBroker – Data da geração do arquivo
        //Posição 095 a 100 - 9 (006) Numérico

        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        //Brancos – posição 101 a 394 - X (294)
        [FieldFixedLength(294)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        //Nr. Seqüencial de Registros no Arquivo - posição 395 a 400 - 9 (006) Numérico

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
