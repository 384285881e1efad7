/*
 * Holds a partner's bank account and builds display strings from its parts. The account and agency
 * numbers are stored raw, with their check digits kept apart. The getters join number and digit
 * only when the stored number has no hyphen yet. NomeDaConta reads those joined getters to compose
 * a one-line label.
 */
using MeldeVel.Infra.Arquivos.Bancos;

namespace MeldeVel.Dominio.Parceiros
{
    public class ContaBancariaDoParceiro
    {
        private string _numeroDaConta;
        private string _nomeDaConta;
        private string _numeroDaAgencia;
        private int _tipoConta;

        public int Codigo { get; set; }
        public string CodigoDoParceiro { get; set; }
        public string CodigoDoBanco { get; set; }
        /// <summary>
        /// Example: stored "12345" with DigitoVerificadoDaConta "6" reads back as "12345-6". Stored
        /// "12345-6" is returned unchanged, so the digit is never appended twice.
        /// </summary>
        public string NumeroDaConta
        {
            get 
            {
                string[] stringQuebrada = _numeroDaConta?.Trim().Split('-');
                
                if(stringQuebrada?.Length > 1)
                {
                    return _numeroDaConta;
                }
                else if(!string.IsNullOrEmpty(DigitoVerificadoDaConta))
                {
                    return _numeroDaConta+"-"+DigitoVerificadoDaConta;
                }
                else
                    return _numeroDaConta;
            }
            set { _numeroDaConta = value; }
        }
        /// <summary>
        /// The setter stores only the name, but the getter returns a label of agency, account, name
        /// and Pix key, each segment present only when non-empty. An account made only of zeros is
        /// left out because of TrimStart('0'). Example: agency "1234-5", account "678-9" and name
        /// "Loja" give "/ Agência [1234-5] / Conta : 678-9 / Nome : Loja ".
        /// </summary>
        public string NomeDaConta
        {
            get
            {
                string agencia = !string.IsNullOrEmpty(NumeroDaAgencia) ? "/ Agência [" + NumeroDaAgencia + "] " : "";
                string conta = !string.IsNullOrEmpty(NumeroDaConta?.TrimStart('0')) ? "/ Conta : " + NumeroDaConta + " " : "";
                string nome = !string.IsNullOrEmpty(_nomeDaConta) ? "/ Nome : " + _nomeDaConta + " " : "";
                string chavePix = !string.IsNullOrEmpty(ChavePix) ? " / Chave Pix :" + ChavePix : "";
                return agencia + conta + nome + chavePix;
            }
            set => _nomeDaConta = value;
        }
        public string DigitoVerificadoDaConta { get; set; }
        public string NumeroDaAgencia 
        {
            get 
            {
                var stringQuebrada = _numeroDaAgencia?.Trim().Split('-');
                
                if(stringQuebrada?.Length > 1)
                {
                    return _numeroDaAgencia;
                }
                else if(!string.IsNullOrEmpty(DigitoVerificadoDaAgencia))
                {
                    return _numeroDaAgencia+"-"+DigitoVerificadoDaAgencia;
                }
                else
                    return _numeroDaAgencia;
            }
            set { _numeroDaAgencia = value; }
        }
        public string DigitoVerificadoDaAgencia { get; set; }
        public bool ContaPadrao { get; set; }
        public TipoContaBancariaEnum TipoConta  
        { 
            // An unset field (0) reads as enum value 1, so TipoConta never reports 0.
            get => (TipoContaBancariaEnum) (_tipoConta == 0 ? 1 : _tipoConta); 
            set => _tipoConta = (int) value; 
        }

        public TipoChavePixEnum TipoChavePix { get; set; }

        public string ChavePix { get; set; }
        
        public string CodigoDeRoteamentoDoBeneficiario{ get; set; }
        public string Operacao { get; set;}
    }
}
