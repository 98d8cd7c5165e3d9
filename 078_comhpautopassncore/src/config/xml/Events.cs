/*
 * Holds an array of event names. getEvent lazily creates a 30-slot array of nulls when none is
 * set, and setEvent replaces it, null included.
 */
using System;
namespace com.hp.autopassn.core.config.xml
{

    public class Events
    {
        protected String[] events;
        public String[] getEvent()
        {
            if (this.events== null)
            {
                this.events= new String[30];
            }

            return this.events;
        }


        public void setEvent(String[] argEvents)
        {
            this.events= argEvents;
        }
    }
}
