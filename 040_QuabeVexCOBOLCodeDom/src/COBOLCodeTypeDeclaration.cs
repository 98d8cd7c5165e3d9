/*
 * A type declaration that stores the given name under COBOL_DATA in UserData and keeps a picture
 * length under its own UserData key.
 */
using System;
using System.CodeDom;
using System.Collections;


namespace QuabeVex.COBOL.CodeDom
{
    public class COBOLCodeTypeDeclaration : CodeTypeDeclaration
    {
        public COBOLCodeTypeDeclaration()
            :this(String.Empty)
        {
        }

        public COBOLCodeTypeDeclaration(string name)
        {
            IDictionary id = UserData;
            id.Add(COBOLGenerator.COBOL_DATA, name);
        }

        public int PicLength
        {
            get
            {
                if (UserData.Contains("COBOLPicLength"))
                {
                    return (int)UserData["COBOLPicLength"];
                }
                else
                {
                    // An unset length reads as 1. Once a value is set, including 0, it is returned
                    // as stored.
                    return 1;
                }
            }

            set
            {
                UserData["COBOLPicLength"] = value;
            }
        }
    }
}
