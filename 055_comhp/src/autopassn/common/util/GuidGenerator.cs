using System.Text;
using com.hp.autopassn.util;

namespace com.hp.autopassn.common.util {
/// <summary>
/// <para>Title: GuidGenerator</para>
/// </summary>
public class GuidGenerator {
    public static GuidGenerator getDefaultGuidGenerator() {
        return s_guidGenerator;
    }

    public static void setDefaultGuidGenerator(GuidGenerator argGuidGenerator) {
        // The default generator is replaced for the whole process. Passing null makes
        // getGuidFromDefault throw.
        s_guidGenerator = argGuidGenerator;
    }

    public static string getGuidFromDefault() {
        return getDefaultGuidGenerator().getGuid();
    }

    private short m_count = 0;

    public GuidGenerator() {
    }

    /// <summary>
    /// <para> Builds an id from the current time in milliseconds since the Unix epoch
    /// followed by a running counter.</para>
    /// </summary>
    /// <returns></returns>
    public string getGuid() {
        long time = AutopassNDate.currentTimeMillis();
        StringBuilder sb = new StringBuilder();
        sb.Append(time);
        short count = 0;
        lock (this) {
            // The counter is a short, so it wraps after 32767 to -32768 and the id then contains a
            // minus sign. The time is read outside the lock.
            count = m_count++;
        }
        // There is no separator between the two parts. For example, time 1700000000000 with count
        // 12 gives "170000000000012", which can collide with other time and count pairs.
        sb.Append(count);
        return sb.ToString();
    }

    private static GuidGenerator s_guidGenerator = new GuidGenerator();
}

}
