/*
 * Plain data holder with no logic: two integers (Codigo, TemaGarlavel), two strings (Nome, Senha)
 * and six booleans, all public get/set auto-properties. Whatever SenhaOk and the other flags mean
 * is decided by the code that fills and reads them.
 */
namespace Garlavel {

    public class FuncionarioInfo {
        public int Codigo {
            get;
            set;

        }
        public string Nome {
            get;
            set;

        }
        public string Senha {
            get;
            set;
        }

        public bool SenhaOk {
            get;
            set;

        }
        public bool Flag {
            get;
            set;
        }

        public bool Gerencia {
            get;
            set;
        }

        public bool Vendedor {
            get;
            set;
        }


        public bool Menos {
            get;
            set;
        }

        public int TemaGarlavel {
            get;
            set;
        }

        public bool Mestre {
            get;
            set;
        }
    }
}
