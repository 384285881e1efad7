/*
 * Maps the 240-character file trailer line, with register type 9 and counts of batches, records
 * and accounts, for FileHelpers to read and write in declaration order.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240SOF.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoItauCob240TrailerArquivoIxmevik
    {

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '9')]
        public string LoteDeServico;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(9), FieldAlign(AlignMode.Left)]
        public string Brancos1;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeLotesDoArquivo;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistrosDoArquivo;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeContasConciliadas;

        [FieldFixedLength(205), FieldAlign(AlignMode.Left)]
        public string Brancos3;
      



    }
}
