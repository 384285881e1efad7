using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnab240.Registros {
    /// <summary>
    /// Detail segment T of the return file, read back from the bank. Its widths sum to 240 and the
    /// declaration order fixes the columns. For example, the due date is at 74 to 81, the title
    /// value at 82 to 96, and 17 blanks close the line at 224 to 240. ExactLength makes a line of
    /// any other length fail to parse. DataVencimento is a DateTime with ddMMyyyy, so a due date
    /// given as zeros or blanks in the file cannot be parsed. The title value and tariffs go
    /// through TwoDecimalsConverter. MotivosOcorrencia keeps all 10 columns of occurrence codes as
    /// one string, and splitting them is left to the reader. The defaults "3" and "T" are
    /// overwritten on read and never validated.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoAbcCob240SegmentoT {
        // Campo 1 - Código do Banco
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        // Campo 2 - Lote do Serviço
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        // Campo 3 - Tipo de Registro
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        // Campo 4 - Nº do Registro no Lote
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        // Campo 5 - Segmento do Reg. Detalhe
        [FieldFixedLength(1)]
        public string Segmento = "T";

        // Campo 6 - Branco
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        // Campo 7 - Cód. Movimento
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRetorno;

        // Campo 8 - Código do Convênio no Banco
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoConvenio;

        // Campo 9 - Serviço de Cobrança
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string ServicoClassificacao;

        // Campo 10 - Correspondente
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string ModalidadeCorrespondente;

        // Campo 11 - Zeros
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Zeros1;

        // Campo 12 - Modalidade de Cobrança
        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string ModalidadeCobranca;

        // Campo 13 - Nosso Número
        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        // Campo 14 - Código da Carteira
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoCarteira;

        // Campo 15 - Nº do Documento
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;

        // Campo 16 -  Data de Vencimento
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;

        // Campo 17 - Valor do Título
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTitulo;

        // Campo 18 - Banco Encarregado da Cobrança
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string BancoCobranca;

        // Campo 19 - Ag. Encarregada da Cobr.
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobranca;

        // Campo 20 - DV
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaCobrancaDac;

        // Campo 21 - Uso da Empresa
        [FieldFixedLength(25), FieldAlign(AlignMode.Left, ' ')]
        public string UsoEmpresa;

        // Campo 22 - Código da Moeda
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoMoeda;

        // Campo 23 - Tipo de Inscrição do Sacado
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricaoSacado;

        // Campo 24 - CNPJ/CPF
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoSacado;

        // Campo 25 - Nome
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string NomeSacado;

        // Campo 26 - Número do Contrato
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroContrato;

        // Campo 27 - Tarifas
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTarifas;

        // Campo 28 - Códigos das Ocorrências
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string MotivosOcorrencia;

        // Campo 29 - Brancos
        [FieldFixedLength(17), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

    }
}
