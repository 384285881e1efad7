/*
 * Reads a fixed-width, 150-column bank debit file and turns it into a ContaCorrenteCobranca. The
 * engine from CrieEngineDeGeracaoDoArquivo parses each line into one of thirteen record classes,
 * chosen by RecordSelector from the line's first character.
 * ConvertaListaDeRegistrosEmOcorrenciaCobranca then receives the parsed array, copies the header
 * data and every B record into the inherited ContaCorrenteCobranca and returns that object.
 * Records of the other types are parsed but not copied anywhere here.
 */
using System;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Cnab150DebitoCc.Registros;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.Cnab150DebitoCc
{

    public class Cnab150LeitorDeArquivo : BaseLeitorDeArquivosCobranca
    {
        #region Construtor

        public Cnab150LeitorDeArquivo()
        {
            LayoutBancario = new Cnab150DebitoCcLayout();
        }

        #endregion

        #region Engine

        /// <summary>
        /// RecordSelector and this list must stay in step: the engine can only build the types
        /// given here, so a new segment needs an entry in both places.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(
                RecordSelector,
                typeof(Cnab150SegmentoAHeader),
                typeof(Cnab150SegmentoB),
                typeof(Cnab150SegmentoC),
                typeof(Cnab150SegmentoD),
                typeof(Cnab150SegmentoE),
                typeof(Cnab150SegmentoF),
                typeof(Cnab150SegmentoH),
                typeof(Cnab150SegmentoI),
                typeof(Cnab150SegmentoJ),
                typeof(Cnab150SegmentoL),
                typeof(Cnab150SegmentoT),
                typeof(Cnab150SegmentoX),
                typeof(Cnab150SegmentoZTrailer)
            );
        }

        /// <summary>
        /// Called by the engine for each line. Every test checks a different first letter, so at
        /// most one matches and the order of tests does not change the result. Any other first
        /// character, including an empty line, throws with the line quoted instead of returning
        /// null, which would let the engine skip the line; e.g. a line starting with 'G' throws.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out Type type)) return type;
            if (ValidaDetalhes(recordString, out Type type1)) return type1;
            throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        private static bool ValidaHeadersTrailers(string recordString ,out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(Cnab150SegmentoAHeader);
                return true;

            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(Cnab150SegmentoZTrailer);
                return true;

            }

            // An out parameter must be assigned on every path; this null is not used, because the
            // caller checks the false result first.
            type = null;
            return false;

        }

        /// <summary>
        /// Letters are matched case-sensitively, so a line starting with a lowercase 'b' matches
        /// nothing here and ends in the exception of RecordSelector.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForSegmentoB(recordString)) 
            {
                type1 = typeof(Cnab150SegmentoB);
                return true;
            }

            if (SeForSegmentoC(recordString))
            {
                type1 = typeof(Cnab150SegmentoC);
                return true;
            }

            if (SeForSegmentoD(recordString))
            {
                type1 = typeof(Cnab150SegmentoD);
                return true;
            }

            if (SeForSegmentoE(recordString))
            {
                type1 = typeof(Cnab150SegmentoE);
                return true;
            }

            if (SeForSegmentoF(recordString))
            {
                type1 = typeof(Cnab150SegmentoF);
                return true;
            }

            if (SeForSegmentoH(recordString))
            {
                type1 = typeof(Cnab150SegmentoH);
                return true;
            }

            if (SeForSegmentoI(recordString))
            {
                type1 = typeof(Cnab150SegmentoI);
                return true;
            }

            if (SeForSegmentoJ(recordString))
            {
                type1 = typeof(Cnab150SegmentoJ);
                return true;
            }

            if (SeForSegmentoL(recordString))
            {
                type1 = typeof(Cnab150SegmentoL);
                return true;
            }

            if (SeForSegmentoT(recordString))
            {
                type1 = typeof(Cnab150SegmentoT);
                return true;
            }

            if (SeForSegmentoX(recordString))
            {
                type1 = typeof(Cnab150SegmentoX);
                return true;
            }

            type1 = null;
            return false;
        }

        #endregion



        #region Métodos privados

        private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith("A");
        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("Z");
        private static bool SeForSegmentoB(string recordString) => recordString.StartsWith("B");
        private static bool SeForSegmentoC(string recordString) => recordString.StartsWith("C");
        private static bool SeForSegmentoD(string recordString) => recordString.StartsWith("D");
        private static bool SeForSegmentoE(string recordString) => recordString.StartsWith("E");
        private static bool SeForSegmentoF(string recordString) => recordString.StartsWith("F");
        private static bool SeForSegmentoH(string recordString) => recordString.StartsWith("H");
        private static bool SeForSegmentoI(string recordString) => recordString.StartsWith("I");
        private static bool SeForSegmentoJ(string recordString) => recordString.StartsWith("J");
        private static bool SeForSegmentoL(string recordString) => recordString.StartsWith("L");
        private static bool SeForSegmentoT(string recordString) => recordString.StartsWith("T");
        private static bool SeForSegmentoX(string recordString) => recordString.StartsWith("X");

        /// <summary>
        /// Records are matched by exact runtime type, not by 'is', so an instance of a subclass of
        /// a record class would be ignored; only the first header counts.
        /// </summary>
        private void PreencheListaDeExtrato(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso = null)
        {
            
            var header = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(Cnab150SegmentoAHeader))
                    .Cast<Cnab150SegmentoAHeader>().FirstOrDefault();
            var segmentosB = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(Cnab150SegmentoB))
                .Cast<Cnab150SegmentoB>();
            

            // Without an A record, the date, name and bank already on ContaCorrenteCobranca stay
            // as they were.
            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = header.Banco;
            }

            // Each B record, in file order, adds one DocumentoDebitoCc; this method only appends,
            // so entries already in the list stay, and a file without B records adds nothing.
            foreach (var extrato in segmentosB)
            {
                var detalhe = new DocumentoDebitoCc
                {
                    AgenciaDebito = extrato.AgenciaDebito,
                    IdClienteEmpresa = extrato.IdClienteNaEmpresa,
                    IdClienteNoBanco = extrato.IdClienteNoBanco,
                    TipoDeRegistro = extrato.CodigoRegistro,
                    CodigoMovimento = extrato.CodigoDoMovimento,
                    DataMovimento = extrato.DataMovimento
                };
                ContaCorrenteCobranca.DocumentosDebitoCc.Add(detalhe);
            }
        }

       
        /// <summary>
        /// Returns the same instance PreencheListaDeExtrato modified, not a copy.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivo,
            Action<int, int, string> progresso = null)
        {
            PreencheListaDeExtrato(listaDeRegistrosDoArquivo, progresso);

            return ContaCorrenteCobranca;
        }

        #endregion
    }
}
