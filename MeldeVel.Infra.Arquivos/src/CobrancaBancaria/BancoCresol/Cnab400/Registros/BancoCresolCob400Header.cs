/*
 * Describes the header, the first line of the Cresol CNAB 400 remittance file, as a FileHelpers
 * fixed-length record of 400 characters. It carries the operation, service, agreement, company and
 * bank identification, the generation date and the remittance number that come before the detail
 * lines. Unlike the detail record's dates, DataGeracao is a plain six-character string, so the
 * caller formats it.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCresol.Cnab400.Registros
{
    [FixedLengthRecord]
    public class BancoCresolCob400Header
    {


        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRemessa;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Convenio;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DataGeracao;
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoDoSistema;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NumeroDaRemessa;

        /// <summary>
        /// Filler of 277 spaces in columns 118-394 keeps the line at 400 characters; resizing any
        /// other field means changing this width by the same amount.
        /// </summary>
        [FieldFixedLength(277)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
