/*
 * Describes one semicolon-separated line read with FileHelpers. The fields are assigned in
 * declaration order from the columns. Every column, `Data` included, stays a plain string, so no
 * value is converted while reading.
 */
using FileHelpers;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Layouts
{
    [DelimitedRecord(";")]
    public class EExtratoCabecalhoLay
    {
        public string Data;
        public string Nsu;
        public string Autorizacao;
        public string NsuTef;
        public string Tid;
        public string Valor;
        public string Plano;
        public string Parcela;
        public string Rede;
        public string Bandeira;
        public string Loja;
        public string Estabelacimento;
        public string Cliente;
        public string Caixa;
        public string Produto;
    }
}
