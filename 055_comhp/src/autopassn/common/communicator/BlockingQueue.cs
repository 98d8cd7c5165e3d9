/*
 * A thread-safe FIFO queue whose Dequeue blocks until an item is available. Enqueue rejects null,
 * adds the item under the queue's lock and pulses one waiting consumer; Dequeue checks for
 * emptiness again in a loop after each wake-up. Enumeration never ends: each step blocks in
 * Dequeue and removes the item it yields. The capacity argument only sets the initial size and is
 * not a bound.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace com.hp.autopassn.common.communicator
{
	public class BlockingQueue<String> : IEnumerable<String> 
	{
	   private int count = 0;
	   private System.Collections.Generic.Queue<String> queue = null;
	   
	   public BlockingQueue(int argCapacity)
	   {
	   		this.queue = new System.Collections.Generic.Queue<String>(argCapacity);
	   }

	   public String Dequeue() 
	   {
	      lock(queue)
	      {
	          while(queue.Count == 0) Monitor.Wait(queue);
	          return queue.Dequeue();
	      }
	   }
	   
	   public void Enqueue(String data) 
	   {
	      if(null == data) throw new ArgumentNullException("data");
	      
	      lock(queue) 
	      {
	          queue.Enqueue(data);
	          Monitor.Pulse(queue);
	      }
	   }
	   
	   public int Count()
	   {
	      lock(queue)
	      {
	          return queue.Count;
	      }
	   }
	   
		IEnumerator<String> IEnumerable<String>.GetEnumerator()
		{
			while( true )
			{
				yield return Dequeue();
			}
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
		    return ((IEnumerable<String>)this).GetEnumerator();
		}
	}
}
