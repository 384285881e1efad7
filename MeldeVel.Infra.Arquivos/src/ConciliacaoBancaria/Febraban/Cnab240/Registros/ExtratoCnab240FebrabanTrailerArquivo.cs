using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Febraban.Cnab240.Registros
{
    /// <summary>
    /// File trailer record; its fields total 240 columns, mapped by declaration order.
    /// </summary>
    [FixedLengthRecord()]
    public class ExtratoCnab240FebrabanTrailerArquivo
    {
        [FieldFixedLength(3)]                                     // 001 a 003  banco
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]                                     // 004 a 007  lote de serviço
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1)]                                     // 008 a 008  tipo registro
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(9)]                                     // 009 a 017  brancos
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Parsed to Int32, so a blank or non-numeric value in these six columns fails the read,
        /// unlike the counts kept as text.
        /// </summary>
        [FieldFixedLength(6)]                                     // 018 a 023  qtde lotes
        [FieldAlign(AlignMode.Right, '0')]
        public Int32 QuantidadeLotesDoArquivo;

        [FieldFixedLength(6)]                                     // 024 a 029  qtde registros no arquivo
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistrosDoArquivo;

        /// <summary>
        /// Left as text; it only matters when the file holds more than one account or batch.
        /// </summary>
        [FieldFixedLength(6)]                                     // 030 a 035  qtde de contas de conciliação (30)
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeContasConciliadas;             //O campo "quantidade de contas para conciliacao" será considerado em caso de um extrato conter registros de mais de uma conta/lote.

        /// <summary>
        /// Takes the remaining 205 columns, from 36 to 240.
        /// </summary>
        [FieldFixedLength(205)]                                   // 036 a 240  brancos
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
