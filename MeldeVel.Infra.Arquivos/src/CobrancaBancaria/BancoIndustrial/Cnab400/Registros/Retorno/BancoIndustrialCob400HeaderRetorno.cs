using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIndustrial.Cnab400.Registros.Retorno
{
    /// <summary>
    /// First line of the return file, read from the bank. Operacao and TipoDeServico are parsed as
    /// ints, so a non-digit in those columns fails the read. Convenio here is zero-padded on the
    /// right alignment, unlike the space-padded Convenio in the remittance header. A short value
    /// read back may therefore carry leading zeros. Densidade, UnidadeDensidade and
    /// SequencialRetorno are read as raw text and not checked against the values the comments give.
    /// Their widths, together with the fillers, fix where SequencialRegistro starts.
    /// </summary>
    [FixedLengthRecord()]	
    public class BancoIndustrialCob400HeaderRetorno
    {
        //Tipo de Registro - posição 001 a 001 - 9 (080) Numérico
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0"; 

        //Tipo de operação - posição 002 a 002 - 9 (002) Numérico
        //“1” = RETORNO
        //“2” = REMESSA - -na verdade aqui sempre é 1
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        //Identificação por extenso do tipo de movimento - posição 003 a 009 - X (007) Alfanumérico 
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRetorno; //“RETORNO”

        //Tipo de Serviço - “01” = COBRANÇA - posição 010 a 011 - 9 (002) Numérico
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        //Identificação por extenso do tipo de serviço - posição 012 a 026 - X (015) Alfanumérico
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico; //“COBRANÇA”

        //Identificação do Banco e da Empresa
        //Convênio – Número fornecido pelo Banco - posição 027 a 046 - X (020) Alfanumérico
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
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

        //Densidade de gravação em BPI - Sempre 09000
        //Posição 101 a 105 - 9 (005)
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Densidade;

        //Unidade de densidade Sempre 09 – 101 a 103 – 9(003)
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string UnidadeDensidade;

        //Nr. Seqüencial de Retorno - Sempre igual 000IBCO1 - posição 104 a 116 - X (013) Alfanumérico
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SequencialRetorno;

        //Filler – posição 117 a 122 – X (006)
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        //Brancos - posição 123 a 394 - X (272)
        [FieldFixedLength(275)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        //Nr. Seqüencial de Registros no Arquivo - posição 395 a 400 - 9 (006) Numérico
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
