/*
 * Plain class whose ArrayList starts with the given name; each AddInlist call appends item0
 * through item4 again.
 */
using System.Collections;
using System.Security;
public class NewBehaviourScript 
{
    public ArrayList arrayList;
    public NewBehaviourScript(string name){
        arrayList = new ArrayList();
        arrayList.Add(name);
    }
    public void AddInlist(){
        for (int i = 0; i < 5; i++) {
            arrayList.Add("item"+i);
        }
    }
}
