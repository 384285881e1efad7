using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoSergipe.Cnab240.Registros.Lote1
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoSergipe240SegmentoA
    {
        // A001 - Código do Banco na compensação
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public String CodigoDoBanco;

        // A002 - Lote de Serviço 
        [FieldFixedLength(4)][FieldAlign(AlignMode.Right, '0')]
        public Int32  CodigoDoLote;

        // A007 - Tipo de Registro 
        [FieldFixedLength(1)]
        [CampoObrigatorio]

        public String TipoDeRegistro = "3";

        // A003 - Número Seqüencial do Registro
        [FieldFixedLength(5)][FieldAlign(AlignMode.Right, '0')]
        public Int32 NumeroSequencialDoRegistro;

        // A004 - Código do Segmento no Reg. Detalhe
        [FieldFixedLength(1)]
        [CampoObrigatorio]

        public String Segmento = "A";

        // A005 - Tipo de Movimento
        [FieldFixedLength(1)][FieldAlign(AlignMode.Right, '0')]
        public Int32 TipoDeMovimento;

        // A006 - Código da Instrução para Movimento
        [FieldFixedLength(2)][FieldAlign(AlignMode.Right, '0')]
        public String InstrucaoParaMovimento;

        // A008 - Câmara Centralizadora
        [FieldFixedLength(3)][FieldAlign(AlignMode.Right, '0')]
        public String Camara;

        // A009 - Código do Banco do Favorecido
        [FieldFixedLength(3)][FieldAlign(AlignMode.Right, '0')]
        public String BancoFavorecido;

        // A010 - Código Agência do Favorecido
        [FieldFixedLength(5)][FieldAlign(AlignMode.Right, '0')]
        public String AgenciaFavorecido;

        // A011 - Digito Verificador da Ag. Do Favorecido
        [FieldFixedLength(1)][FieldAlign(AlignMode.Right, ' ')]
        public String AgenciaFavorecidoDigito;

        // A012 - Número da conta corrente do Favorecido
        [FieldFixedLength(13)][FieldAlign(AlignMode.Right, '0')]
        public String ContaFavorecidoComDigito;

        // A013 - Dígito da conta corrente do Favorecido
        [FieldFixedLength(1)][FieldAlign(AlignMode.Right, ' ')]
        public String ContaFavorecidoDigitoAgenciaEConta;

        // A014 - Nome do Favorecido
        [FieldFixedLength(30)][FieldAlign(AlignMode.Left, ' ')]
        public String NomeDoFavorecido;

        // A015 - Seu Número  
        [FieldFixedLength(20)][FieldAlign(AlignMode.Left, ' ')]
        public String SeuNumero; //Documento, no Banco Sergipe que ir preenchido, caso contrário é rejeitado na camara centralizadora

        // A016 - Data do Pagamento
        [FieldFixedLength(8)][FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        // A017- Quantidade de Moedas
        [FieldFixedLength(15)][FieldAlign(AlignMode.Right, '0')]
        public String QuantidadeMoeda;

        // A018- Valor do Pagamento
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))][FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorDoPagamento;

        // A019 - Nosso Número
        [FieldFixedLength(20)][FieldAlign(AlignMode.Right, ' ')]
        public String NossoNumero;

        // A020 - Data Real da Efetivação do Pagamento
        [FieldFixedLength(8)][FieldAlign(AlignMode.Right, '0')]
        public String DataRealDoPagamento;

        // A021 - Valor Real da Efetivação do Pagamento
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))][FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorRealDoPagamento;

        // A022 - Informação 2
        [FieldFixedLength(40)][FieldAlign(AlignMode.Right, ' ')]
        public String Informacao2;

        // A023 - Código de Finalidade do DOC
        [FieldFixedLength(2)][FieldAlign(AlignMode.Right, ' ')]
        public String FinalidadeDoc;

        // A024 - Código de Finalidade da TED
        [FieldFixedLength(5)][FieldAlign(AlignMode.Right, ' ')]
        public String FinalidadeTed;

        // A025 - Código Finalidade Complementar
        [FieldFixedLength(2)][FieldAlign(AlignMode.Right, ' ')]
        public String FinalidadeComplementar;

        // A026 - Uso Exclusivo FEBRABAN/CNAB
        [FieldFixedLength(3)][FieldAlign(AlignMode.Left, ' ')]
        public String Brancos;

        // A027 - Código Tipo de Moeda
        [FieldFixedLength(3)][FieldAlign(AlignMode.Right, ' ')]
        public String MoedaTipo = "GALTAVEX";

        // A028 - Indicativo de aviso ao favorecido
        [FieldFixedLength(1)][FieldAlign(AlignMode.Right, '0')]
        public String AvisoAoFavorecido;

        // A029 - Código das ocorrências para retorno
        [FieldFixedLength(10)][FieldAlign(AlignMode.Left, ' ')]
        public String Ocorrencias;
    }
}
