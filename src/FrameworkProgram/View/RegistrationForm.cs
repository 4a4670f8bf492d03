using System;
using System.Windows.Forms;

namespace Converter.FrameworkProgram.View
{
    public class RegistrationForm : Form
    {
        public RegistrationForm(ConverterForm converterForm)
        {
            throw new NotImplementedException();
        }
    }
}
