using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoFibra.Cnab400.Registros
{
    /// <summary>
    /// Invoice data, record type "4". It carries up to three invoices, each taking 80 columns:
    /// number 15, value 13, issue date 8 and access key 44. That gives 240 columns, plus 153
    /// blanks, 6 for the sequence and 1 for the type, for 400 in total. Value and date are plain
    /// left-aligned strings, so the caller must format them itself, because no converter pads or
    /// scales them. The 44-character access key fills its slot exactly.
    /// </summary>
    [FixedLengthRecord]
    public class BancoFibraCob400NotaFiscal
    {
        // Tipo de Registro 
        // 400-400 Numérico Zero 1
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "4";

        // Número da Nota Fiscal 1
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NotaFiscal1;

        // Valor da Nota Fiscal 1
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ValorNota1;

        // Data de Emissão da Nota Fiscal 1
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DataEmissao1;
    
        // Chave Eletrônica de Acesso a Nota Fiscal 1
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ChaveAcesso1;

        // Número da Nota Fiscal 2
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NotaFiscal2;

        // Valor da Nota Fiscal 2
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ValorNota2;

        // Data de Emissão da Nota Fiscal 2
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DataEmissao2;

        // Chave Eletrônica de Acesso a Nota Fiscal 2
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ChaveAcesso2;

        // Número da Nota Fiscal 3
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NotaFiscal3;

        // Valor da Nota Fiscal 3
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ValorNota3;

        // Data de Emissão da Nota Fiscal 3
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DataEmissao3;

        // Chave Eletrônica de Acesso a Nota Fiscal 3
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ChaveAcesso3;

        // Brancos
        [FieldFixedLength(153)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        // Sequencial do Registro

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
