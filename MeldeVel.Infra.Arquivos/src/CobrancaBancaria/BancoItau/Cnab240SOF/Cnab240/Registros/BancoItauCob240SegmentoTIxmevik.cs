/*
 * Maps a 240-character segment T detail line for one title: the account, its identifying numbers,
 * due date, face value, the payer, and the fee and reason fields. FileHelpers fills the fields in
 * declaration order. It converts the due date with a ddMMyyyy date converter and the amounts with
 * TwoDecimalsConverter, and keeps everything else as text. The widths add up to exactly 240, so
 * resizing any field moves every column after it.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240SOF.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoItauCob240SegmentoTIxmevik

    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        [FieldFixedLength(1)]
        public string Segmento = "T";

        [FieldFixedLength(1), FieldAlign(AlignMode.Left)]
        public string Brancos;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRetorno;

        [FieldFixedLength(5),  FieldAlign(AlignMode.Left)]
        public string Agencia;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left)]
        public string DvAgencia;

        [FieldFixedLength(12), FieldAlign(AlignMode.Left)]
        public string Conta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left)]
        public string DvConta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left)]
        public string DvAgConta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string ServicoClassificacao;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string ModalidadeCorrespondente;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Zeros1;

        [FieldFixedLength(3), FieldAlign(AlignMode.Left)]
        public string ModalidadeCobranca;

        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoCarteira;



        [FieldFixedLength(15),FieldAlign(AlignMode.Left)]
        public string NumeroDocumento;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTitulo;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string BancoCobranca;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobranca;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left)]
        public string AgenciaCobrancaDac;

        [FieldFixedLength(25), FieldAlign(AlignMode.Left)]
        public string UsoEmpresa;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoMoeda;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricaoSacado;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoSacado;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left)]
        public string NomeSacado;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left)]
        public string NumeroContrato;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTarifas;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left)]
        public string MotivosOcorrencia;

        [FieldFixedLength(17), FieldAlign(AlignMode.Left)]
        public string Brancos3;


    }
}
