/*
 * Lays out the 240-character file trailer (record type 9) of the CNAB 240 cheque file for
 * FileHelpers; its fixed widths 3+4+1+9+6+6+6+205 add up to 240.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cheque.Cnab240.Regsitros
{
    using FileHelpers;
    using MeldeVel.Infra.Arquivos.Conversores;

    /// <summary>
    /// LoteDeServico and TipoDeRegistro pad with '9', so an empty LoteDeServico is written as
    /// "9999". TipoDeRegistro starts as "9". The three counts are strings the caller formats,
    /// padded on the left with '0' to six columns.
    /// </summary>
    [FixedLengthRecord]
    public class BancoDoBrasilCobCheque240Trailer
    {
        //001-003 Código do Banco na Compensação

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        //004-007 Lote de Serviço “9999”

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '9')]
        public string LoteDeServico;

        //008-008 Tipo de Registro “9”
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '9')]
        public string TipoDeRegistro = "9";

        //009-017 Brancos
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        //018-023 Quantidade de lotes do arquivo
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeLote;

        //024-029 Quantidade de registros do arquivo
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistro;
        //030-035 Quantidade de contas do arquivo
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeContasArquivo;

        //036-240 Brancos
        [FieldFixedLength(205)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;

    }
}
