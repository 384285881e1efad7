/*
 * Builds a remittance file name by expanding placeholders in a template: {Date:format} becomes the
 * current local time, {SeqFile:Nn} and {SeqRem:Nn} become zero-padded sequence numbers,
 * {TipRem:...} becomes INC or EXC, and {MesRem:...} becomes a one-character month code. Each kind
 * of placeholder is expanded once, in that order. The result is written back into
 * TeamplateDoArquivo, so set the sequences and type before calling ObternhaUmNomeValido. A second
 * method joins a directory with a name.
 */
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.IO;

namespace MeldeVel.Dominio.Pagamentos.OrdemDePagamento.Arquivos
{
    public class NomeDeArquivoDeRemessa
    {
        public NomeDeArquivoDeRemessa()
        {
            // New instances default to inclusion, so {TipRem:...} yields INC unless the type is
            // changed.
            TipoDaRemessa = TipoDaOrdemDePagamentoEnum.InclusaoDePagamento;
        }

        public int SequenciaDoArquivo { get; set; }
        public int SequenciaDaRemessa { get; set; }
        public string TeamplateDoArquivo { get; set; }
        public TipoDaOrdemDePagamentoEnum TipoDaRemessa { get; set; }

        public string ObternhaUmNomeValido()
        {
            // A null template is treated as empty, and the method then returns an empty name.
            TeamplateDoArquivo = TeamplateDoArquivo ?? string.Empty;

            if (TeamplateDoArquivo.ToUpperInvariant().Contains("{Date:".ToUpperInvariant()))
            {
                // Only the first {Date:...} is replaced, and its closing brace must follow it;
                // otherwise the length passed to Substring is negative and the call throws. With
                // {Date:yyyyMMdd}, the text between the colon and the brace is the format passed
                // to DateTime.ToString.
                int initNome = TeamplateDoArquivo.IndexOf("{Date:", StringComparison.OrdinalIgnoreCase);
                int endNome = TeamplateDoArquivo.IndexOf("}", initNome, StringComparison.OrdinalIgnoreCase);

                string dataFormatada =
                    TeamplateDoArquivo.Substring("{Date:".Length + initNome, endNome - ("{Date:".Length + initNome));
                string dateCharacter = DateTime.Now.ToString(dataFormatada);
                TeamplateDoArquivo = TeamplateDoArquivo.Remove(initNome, endNome - initNome + 1);
                TeamplateDoArquivo = TeamplateDoArquivo.Insert(initNome, dateCharacter);
            }

            if (TeamplateDoArquivo.Contains("{SeqFile:"))
            {
                int initNome = TeamplateDoArquivo.IndexOf("{SeqFile:", StringComparison.OrdinalIgnoreCase);
                int endNome = TeamplateDoArquivo.IndexOf("}", initNome, StringComparison.OrdinalIgnoreCase);

                string dataFormatada = TeamplateDoArquivo.Substring("{SeqFile:".Length + initNome,
                    endNome - ("{SeqFile:".Length + initNome));
                // Each N is stripped and the rest gives the pad width. With {SeqFile:N5} and
                // SequenciaDoArquivo 42, the token becomes 00042, and a number longer than the
                // width is kept whole.
                string dateCharacter = SequenciaDoArquivo.ToString().PadLeft(dataFormatada.Replace("N", "").To<int>(), '0');
                TeamplateDoArquivo = TeamplateDoArquivo.Remove(initNome, endNome - initNome + 1);
                TeamplateDoArquivo = TeamplateDoArquivo.Insert(initNome, dateCharacter);
            }

            if (TeamplateDoArquivo.Contains("{SeqRem:"))
            {
                // Same padding for the remittance sequence, but the token is matched
                // case-sensitively here.
                int initNome = TeamplateDoArquivo.IndexOf("{SeqRem:", StringComparison.Ordinal);
                int endNome = TeamplateDoArquivo.IndexOf("}", initNome, StringComparison.Ordinal);

                string dataFormatada = TeamplateDoArquivo.Substring("{SeqRem:".Length + initNome,
                    endNome - ("{SeqRem:".Length + initNome));
                string dateCharacter = SequenciaDaRemessa.ToString().PadLeft(dataFormatada.Replace("N", "").To<int>(), '0');
                TeamplateDoArquivo = TeamplateDoArquivo.Remove(initNome, endNome - initNome + 1);
                TeamplateDoArquivo = TeamplateDoArquivo.Insert(initNome, dateCharacter);
            }

            if (TeamplateDoArquivo.Contains("{TipRem:"))
            {
                int initNome = TeamplateDoArquivo.IndexOf("{TipRem:", StringComparison.OrdinalIgnoreCase);
                int endNome = TeamplateDoArquivo.IndexOf("}", initNome, StringComparison.OrdinalIgnoreCase);

                // The text between the colon and the brace is ignored; only ExclusaoDePagamento
                // gives EXC.
                string dateCharacter = TipoDaRemessa == TipoDaOrdemDePagamentoEnum.ExclusaoDePagamento ? "EXC" : "INC";
                TeamplateDoArquivo = TeamplateDoArquivo.Remove(initNome, endNome - initNome + 1);
                TeamplateDoArquivo = TeamplateDoArquivo.Insert(initNome, dateCharacter);
            }

            // Without a month token, the name is returned as expanded so far.
            if (!TeamplateDoArquivo.Contains("{MesRem:"))
                return TeamplateDoArquivo;

            var initNome1 = TeamplateDoArquivo.IndexOf("{MesRem:", StringComparison.Ordinal);
            var endNome1 = TeamplateDoArquivo.IndexOf("}", initNome1, StringComparison.Ordinal);

            // Today's month as a number, so July gives 7 with no leading zero; October to December
            // become O, N and D, keeping the code to one character.
            var mesDoCaracter = DateTime.Today.ToString("MM").To<int>();

            string mesFormatado;

            switch (mesDoCaracter)
            {
                case 10:
                    mesFormatado = "O";
                    break;
                case 11:
                    mesFormatado = "N";
                    break;
                case 12:
                    mesFormatado = "D";
                    break;
                default:
                    mesFormatado = mesDoCaracter.ToString();
                    break;
            }

            TeamplateDoArquivo = TeamplateDoArquivo.Remove(initNome1, endNome1 - initNome1 + 1);
            TeamplateDoArquivo = TeamplateDoArquivo.Insert(initNome1, mesFormatado);

            return TeamplateDoArquivo;
        }

        public string ObtenhaCaminhoDeArquivoQueNaoExiste(string diretorioDeGeracao, string nomeDoArquivoDaOrdem)
        {
            // Only joins the path after RemovaEspacos is applied to the name; the file system is
            // not checked here.
            return Path.Combine(diretorioDeGeracao,
                nomeDoArquivoDaOrdem.RemovaEspacos());
        }
    }
}
